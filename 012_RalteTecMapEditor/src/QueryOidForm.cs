/*
 * Shows a dialog where the user picks one of the given map layers and types an object id, which
 * the caller reads back through Layer and Oid after the dialog closes. Each layer is wrapped so
 * the combo box shows its name, and the Layer setter finds a layer by Handle, not by reference.
 * Typed edits that are not positive whole numbers fitting an Int32 are rejected, though the box
 * may be left empty.
 */
#region 命名空间

using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ME = RalteTec.GeoMap;

#endregion

namespace RalteTec.MapEditor
{
    internal partial class QueryOidForm : XtraForm
    {
        public QueryOidForm(List<ME.MapLayer> layers)
            : base()
        {
            this.InitializeComponent();

            foreach (ME.MapLayer layer in layers)
            {
                this.layerCBEdit.Properties.Items.Add(new MyMapLayer(layer));
            }

            // Preselects the first layer so that Layer is not null when the list has items.
            this.layerCBEdit.SelectedIndex = 0;
        }

        public ME.MapLayer Layer
        {
            get
            {
                ME.MapLayer layer = null;
                // Returns null when no wrapped item is selected.
                if (this.layerCBEdit.SelectedItem is MyMapLayer)
                {
                    layer = (this.layerCBEdit.SelectedItem as MyMapLayer).layer;
                }
                return layer;
            }
            set
            {
                // A null value, or one whose Handle matches no item, leaves the current selection
                // unchanged.
                if (value != null)
                {
                    foreach (MyMapLayer mm in this.layerCBEdit.Properties.Items)
                    {
                        if (mm != null && mm.layer != null
                            && mm.layer.Handle == value.Handle)
                        {
                            this.layerCBEdit.SelectedItem = mm;
                            break;
                        }
                    }
                }
            }
        }

        public Int64 Oid
        {
            get
            {
                // An empty box reads as 0, a value the edit filter never lets through, so 0 means
                // no id was given.
                if (string.IsNullOrEmpty(this.oidEdit.Text))
                {
                    return 0;
                }
                return Convert.ToInt64(this.oidEdit.Text);
            }
        }

        private void oidEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string value = e.NewValue.ToString();

                if (!string.IsNullOrEmpty(value))
                {
                    int v = 0;

                    try
                    {
                        // Text like "abc", or a number above 2147483647, fails here and cancels
                        // the edit; v stays 0 on failure, so the check below cancels it as well.
                        v = Convert.ToInt32(e.NewValue.ToString());
                    }
                    catch
                    {
                        e.Cancel = true;
                    }

                    // Rejects zero and negatives: "-5" parses to -5 and is cancelled.
                    if (v <= 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        class MyMapLayer
        {
            public ME.MapLayer layer;

            public MyMapLayer(ME.MapLayer layer)
            {
                this.layer = layer;
            }

            /// <summary>
            /// Supplies the text the combo box shows for each item.
            /// </summary>
            public override string ToString()
            {
                if (this.layer != null)
                {
                    return this.layer.Name;
                }

                return base.ToString();
            }
        }
    }
}
